using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace QUAMERA.HMES.WinForms.Painter
{
	partial class xUCPainterRegion 
	{
		private IContainer	components;
		private PainterRegionControl	painterRegionControlMain;
		private SpinEdit spinEditBrushBlend;
		private LabelControl labelControlBrushBlend;
		private SpinEdit spinEditBrushSize;
		private LabelControl labelControlBrushSize;
		private LabelControl labelControlBrushColor;
		private LabelControl labelControlMouseXY;
		private CheckButton checkButtonBrushColorBlack;
		private CheckButton checkButtonBrushColorBlue;
		private CheckButton checkButtonBrushColorGreen;
		private CheckButton checkButtonBrushColorRed;
		private CheckButton checkButtonZoom100;
		private CheckButton checkButtonZoomToFit;
		private CheckButton checkButtonPan;
		private SimpleButton simpleButtonUndo;
		private LabelControl labelControlFilespec;
		private ButtonEdit buttonEditFilespec;
		private SpinEdit spinEditBrushColor;
		private CheckButton checkButtonBrushShapeSquare;
		private CheckButton checkButtonBrushShapeRound;
		private SimpleButton simpleButtonFileSave;
		private SimpleButton simpleButtonFileOpen;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.spinEditBrushBlend = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlBrushBlend = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBrushSize = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlBrushSize = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBrushColor = new DevExpress.XtraEditors.LabelControl();
			this.labelControlMouseXY = new DevExpress.XtraEditors.LabelControl();
			this.checkButtonBrushColorBlack = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonBrushColorBlue = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonBrushColorGreen = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonBrushColorRed = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonPan = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonZoom100 = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonZoomToFit = new DevExpress.XtraEditors.CheckButton();
			this.simpleButtonUndo = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.painterRegionControlMain = new QUAMERA.HMES.WinForms.Painter.PainterRegionControl();
			this.spinEditBrushColor = new DevExpress.XtraEditors.SpinEdit();
			this.checkButtonBrushShapeSquare = new DevExpress.XtraEditors.CheckButton();
			this.checkButtonBrushShapeRound = new DevExpress.XtraEditors.CheckButton();
			this.simpleButtonFileOpen = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonFileSave = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBrushBlend.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBrushSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBrushColor.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// spinEditBrushBlend
			// 
			this.spinEditBrushBlend.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditBrushBlend.Location = new System.Drawing.Point(558, 15);
			this.spinEditBrushBlend.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.spinEditBrushBlend.Name = "spinEditBrushBlend";
			this.spinEditBrushBlend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBrushBlend.Size = new System.Drawing.Size(60, 20);
			this.spinEditBrushBlend.TabIndex = 12;
			this.spinEditBrushBlend.ValueChanged += new System.EventHandler(this.spinEditBrushBlend_ValueChanged);
			// 
			// labelControlBrushBlend
			// 
			this.labelControlBrushBlend.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlBrushBlend.Location = new System.Drawing.Point(487, 16);
			this.labelControlBrushBlend.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlBrushBlend.Name = "labelControlBrushBlend";
			this.labelControlBrushBlend.Size = new System.Drawing.Size(65, 17);
			this.labelControlBrushBlend.TabIndex = 11;
			this.labelControlBrushBlend.Text = "Brush blend:";
			// 
			// spinEditBrushSize
			// 
			this.spinEditBrushSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditBrushSize.Location = new System.Drawing.Point(350, 15);
			this.spinEditBrushSize.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.spinEditBrushSize.Name = "spinEditBrushSize";
			this.spinEditBrushSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBrushSize.Size = new System.Drawing.Size(60, 20);
			this.spinEditBrushSize.TabIndex = 8;
			this.spinEditBrushSize.ValueChanged += new System.EventHandler(this.spinEditBrushSize_ValueChanged);
			// 
			// labelControlBrushSize
			// 
			this.labelControlBrushSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlBrushSize.Location = new System.Drawing.Point(279, 16);
			this.labelControlBrushSize.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlBrushSize.Name = "labelControlBrushSize";
			this.labelControlBrushSize.Size = new System.Drawing.Size(65, 17);
			this.labelControlBrushSize.TabIndex = 7;
			this.labelControlBrushSize.Text = "Brush size:";
			// 
			// labelControlBrushColor
			// 
			this.labelControlBrushColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlBrushColor.Location = new System.Drawing.Point(15, 16);
			this.labelControlBrushColor.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlBrushColor.Name = "labelControlBrushColor";
			this.labelControlBrushColor.Size = new System.Drawing.Size(65, 17);
			this.labelControlBrushColor.TabIndex = 1;
			this.labelControlBrushColor.Text = "Brush color:";
			// 
			// labelControlMouseXY
			// 
			this.labelControlMouseXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlMouseXY.Location = new System.Drawing.Point(636, 43);
			this.labelControlMouseXY.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlMouseXY.Name = "labelControlMouseXY";
			this.labelControlMouseXY.Size = new System.Drawing.Size(166, 17);
			this.labelControlMouseXY.TabIndex = 21;
			this.labelControlMouseXY.Text = "X:  Y:";
			// 
			// checkButtonBrushColorBlack
			// 
			this.checkButtonBrushColorBlack.Location = new System.Drawing.Point(236, 13);
			this.checkButtonBrushColorBlack.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.checkButtonBrushColorBlack.Name = "checkButtonBrushColorBlack";
			this.checkButtonBrushColorBlack.Size = new System.Drawing.Size(25, 23);
			this.checkButtonBrushColorBlack.TabIndex = 6;
			this.checkButtonBrushColorBlack.Text = "Bk";
			this.checkButtonBrushColorBlack.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorBlack_CheckedChanged);
			// 
			// checkButtonBrushColorBlue
			// 
			this.checkButtonBrushColorBlue.Location = new System.Drawing.Point(208, 13);
			this.checkButtonBrushColorBlue.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.checkButtonBrushColorBlue.Name = "checkButtonBrushColorBlue";
			this.checkButtonBrushColorBlue.Size = new System.Drawing.Size(25, 23);
			this.checkButtonBrushColorBlue.TabIndex = 5;
			this.checkButtonBrushColorBlue.Text = "Bl";
			this.checkButtonBrushColorBlue.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorBlue_CheckedChanged);
			// 
			// checkButtonBrushColorGreen
			// 
			this.checkButtonBrushColorGreen.Location = new System.Drawing.Point(180, 13);
			this.checkButtonBrushColorGreen.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.checkButtonBrushColorGreen.Name = "checkButtonBrushColorGreen";
			this.checkButtonBrushColorGreen.Size = new System.Drawing.Size(25, 23);
			this.checkButtonBrushColorGreen.TabIndex = 4;
			this.checkButtonBrushColorGreen.Text = "Gn";
			this.checkButtonBrushColorGreen.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorGreen_CheckedChanged);
			// 
			// checkButtonBrushColorRed
			// 
			this.checkButtonBrushColorRed.Location = new System.Drawing.Point(152, 13);
			this.checkButtonBrushColorRed.Name = "checkButtonBrushColorRed";
			this.checkButtonBrushColorRed.Size = new System.Drawing.Size(25, 23);
			this.checkButtonBrushColorRed.TabIndex = 3;
			this.checkButtonBrushColorRed.Text = "Rd";
			this.checkButtonBrushColorRed.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorRed_CheckedChanged);
			// 
			// checkButtonPan
			// 
			this.checkButtonPan.Location = new System.Drawing.Point(716, 13);
			this.checkButtonPan.Name = "checkButtonPan";
			this.checkButtonPan.Size = new System.Drawing.Size(40, 23);
			this.checkButtonPan.TabIndex = 15;
			this.checkButtonPan.Text = "Pan";
			this.checkButtonPan.CheckedChanged += new System.EventHandler(this.checkButtonPan_CheckedChanged);
			// 
			// checkButtonZoom100
			// 
			this.checkButtonZoom100.Location = new System.Drawing.Point(670, 13);
			this.checkButtonZoom100.Name = "checkButtonZoom100";
			this.checkButtonZoom100.Size = new System.Drawing.Size(40, 23);
			this.checkButtonZoom100.TabIndex = 14;
			this.checkButtonZoom100.Text = "100";
			this.checkButtonZoom100.CheckedChanged += new System.EventHandler(this.checkButtonZoom100_CheckedChanged);
			// 
			// checkButtonZoomToFit
			// 
			this.checkButtonZoomToFit.Location = new System.Drawing.Point(624, 13);
			this.checkButtonZoomToFit.Name = "checkButtonZoomToFit";
			this.checkButtonZoomToFit.Size = new System.Drawing.Size(40, 23);
			this.checkButtonZoomToFit.TabIndex = 13;
			this.checkButtonZoomToFit.Text = "Zoom";
			this.checkButtonZoomToFit.CheckedChanged += new System.EventHandler(this.checkButtonZoomToFit_CheckedChanged);
			// 
			// simpleButtonUndo
			// 
			this.simpleButtonUndo.Location = new System.Drawing.Point(762, 13);
			this.simpleButtonUndo.Name = "simpleButtonUndo";
			this.simpleButtonUndo.Size = new System.Drawing.Size(40, 23);
			this.simpleButtonUndo.TabIndex = 16;
			this.simpleButtonUndo.Text = "Undo";
			this.simpleButtonUndo.Click += new System.EventHandler(this.simpleButtonUndo_Click);
			// 
			// labelControlFilespec
			// 
			this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlFilespec.Location = new System.Drawing.Point(15, 43);
			this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlFilespec.Name = "labelControlFilespec";
			this.labelControlFilespec.Size = new System.Drawing.Size(65, 17);
			this.labelControlFilespec.TabIndex = 17;
			this.labelControlFilespec.Text = "Filespec:";
			// 
			// buttonEditFilespec
			// 
			this.buttonEditFilespec.Location = new System.Drawing.Point(152, 42);
			this.buttonEditFilespec.Name = "buttonEditFilespec";
			this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditFilespec.Size = new System.Drawing.Size(466, 20);
			this.buttonEditFilespec.TabIndex = 20;
			// 
			// painterRegionControlMain
			// 
			this.painterRegionControlMain.BrushBlend = 0;
			this.painterRegionControlMain.BrushColor = ((uint)(0u));
			this.painterRegionControlMain.BrushSize = 0;
			this.painterRegionControlMain.Cursor = System.Windows.Forms.Cursors.Cross;
			this.painterRegionControlMain.Location = new System.Drawing.Point(15, 80);
			this.painterRegionControlMain.Margin = new System.Windows.Forms.Padding(15);
			this.painterRegionControlMain.Name = "painterRegionControlMain";
			this.painterRegionControlMain.PointerMode = QUAMERA.HMES.WinForms.Painter.PainterRegionControl.EPointerMode.PointerDefault;
			this.painterRegionControlMain.Size = new System.Drawing.Size(790, 545);
			this.painterRegionControlMain.TabIndex = 0;
			this.painterRegionControlMain.Text = "painterRegionControl1";
			this.painterRegionControlMain.ZoomMode = QUAMERA.HMES.WinForms.Painter.PainterRegionControl.EZoomMode.ZoomToFit;
			this.painterRegionControlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.painterRegionControlMain_MouseMove);
			// 
			// spinEditBrushColor
			// 
			this.spinEditBrushColor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditBrushColor.Location = new System.Drawing.Point(86, 15);
			this.spinEditBrushColor.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.spinEditBrushColor.Name = "spinEditBrushColor";
			this.spinEditBrushColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBrushColor.Size = new System.Drawing.Size(60, 20);
			this.spinEditBrushColor.TabIndex = 2;
			// 
			// checkButtonBrushShapeSquare
			// 
			this.checkButtonBrushShapeSquare.Location = new System.Drawing.Point(416, 13);
			this.checkButtonBrushShapeSquare.Name = "checkButtonBrushShapeSquare";
			this.checkButtonBrushShapeSquare.Size = new System.Drawing.Size(25, 23);
			this.checkButtonBrushShapeSquare.TabIndex = 9;
			this.checkButtonBrushShapeSquare.Text = "Sq";
			// 
			// checkButtonBrushShapeRound
			// 
			this.checkButtonBrushShapeRound.Location = new System.Drawing.Point(444, 13);
			this.checkButtonBrushShapeRound.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.checkButtonBrushShapeRound.Name = "checkButtonBrushShapeRound";
			this.checkButtonBrushShapeRound.Size = new System.Drawing.Size(25, 23);
			this.checkButtonBrushShapeRound.TabIndex = 10;
			this.checkButtonBrushShapeRound.Text = "Rn";
			// 
			// simpleButtonFileOpen
			// 
			this.simpleButtonFileOpen.Location = new System.Drawing.Point(86, 40);
			this.simpleButtonFileOpen.Name = "simpleButtonFileOpen";
			this.simpleButtonFileOpen.Size = new System.Drawing.Size(25, 23);
			this.simpleButtonFileOpen.TabIndex = 18;
			this.simpleButtonFileOpen.Text = "Op";
			// 
			// simpleButtonFileSave
			// 
			this.simpleButtonFileSave.Location = new System.Drawing.Point(117, 40);
			this.simpleButtonFileSave.Name = "simpleButtonFileSave";
			this.simpleButtonFileSave.Size = new System.Drawing.Size(25, 23);
			this.simpleButtonFileSave.TabIndex = 19;
			this.simpleButtonFileSave.Text = "Sv";
			// 
			// xUCPainterRegion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.simpleButtonFileSave);
			this.Controls.Add(this.simpleButtonFileOpen);
			this.Controls.Add(this.checkButtonBrushShapeRound);
			this.Controls.Add(this.checkButtonBrushShapeSquare);
			this.Controls.Add(this.spinEditBrushColor);
			this.Controls.Add(this.buttonEditFilespec);
			this.Controls.Add(this.labelControlFilespec);
			this.Controls.Add(this.simpleButtonUndo);
			this.Controls.Add(this.checkButtonPan);
			this.Controls.Add(this.checkButtonZoom100);
			this.Controls.Add(this.checkButtonZoomToFit);
			this.Controls.Add(this.checkButtonBrushColorBlack);
			this.Controls.Add(this.checkButtonBrushColorBlue);
			this.Controls.Add(this.checkButtonBrushColorGreen);
			this.Controls.Add(this.checkButtonBrushColorRed);
			this.Controls.Add(this.labelControlMouseXY);
			this.Controls.Add(this.painterRegionControlMain);
			this.Controls.Add(this.spinEditBrushBlend);
			this.Controls.Add(this.labelControlBrushBlend);
			this.Controls.Add(this.spinEditBrushSize);
			this.Controls.Add(this.labelControlBrushSize);
			this.Controls.Add(this.labelControlBrushColor);
			this.Name = "xUCPainterRegion";
			this.Size = new System.Drawing.Size(850, 640);
			((System.ComponentModel.ISupportInitialize)(this.spinEditBrushBlend.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBrushSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBrushColor.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
