namespace QUAMERA.HMES.WinForms.Painter
{
    internal partial class xUCPainterMask
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlBrushColor = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBrushColor = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBrushSize = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBrushSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBrushBlend = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBrushBlend = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMouseXY = new DevExpress.XtraEditors.LabelControl();
            this.checkButtonBrushColorBlack = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonBrushColorDarkGrey = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonBrushColorGrey = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonBrushColorLightGrey = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonBrushColorWhite = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonZoomToFit = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonZoom100 = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonPan = new DevExpress.XtraEditors.CheckButton();
            this.simpleButtonUndo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.painterMaskControlMain = new PainterMaskControl();
            this.checkButtonBrushShapeRound = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonBrushShapeSquare = new DevExpress.XtraEditors.CheckButton();
            this.simpleButtonFileSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFileOpen = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrushColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrushSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrushBlend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlBrushColor
            // 
            this.labelControlBrushColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBrushColor.Location = new System.Drawing.Point(15, 16);
            this.labelControlBrushColor.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlBrushColor.Name = "labelControlBrushColor";
            this.labelControlBrushColor.Size = new System.Drawing.Size(65, 17);
            this.labelControlBrushColor.TabIndex = 1;
            this.labelControlBrushColor.Text = "Brush color:";
            // 
            // spinEditBrushColor
            // 
            this.spinEditBrushColor.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBrushColor.Location = new System.Drawing.Point(86, 15);
            this.spinEditBrushColor.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.spinEditBrushColor.Name = "spinEditBrushColor";
            this.spinEditBrushColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBrushColor.Size = new System.Drawing.Size(60, 20);
            this.spinEditBrushColor.TabIndex = 2;
            this.spinEditBrushColor.ValueChanged += new System.EventHandler(this.spinEditBrushColor_ValueChanged);
            // 
            // labelControlBrushSize
            // 
            this.labelControlBrushSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBrushSize.Location = new System.Drawing.Point(307, 16);
            this.labelControlBrushSize.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlBrushSize.Name = "labelControlBrushSize";
            this.labelControlBrushSize.Size = new System.Drawing.Size(65, 17);
            this.labelControlBrushSize.TabIndex = 8;
            this.labelControlBrushSize.Text = "Brush size:";
            // 
            // spinEditBrushSize
            // 
            this.spinEditBrushSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBrushSize.Location = new System.Drawing.Point(378, 15);
            this.spinEditBrushSize.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.spinEditBrushSize.Name = "spinEditBrushSize";
            this.spinEditBrushSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBrushSize.Size = new System.Drawing.Size(60, 20);
            this.spinEditBrushSize.TabIndex = 9;
            this.spinEditBrushSize.ValueChanged += new System.EventHandler(this.spinEditBrushSize_ValueChanged);
            // 
            // labelControlBrushBlend
            // 
            this.labelControlBrushBlend.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBrushBlend.Location = new System.Drawing.Point(515, 16);
            this.labelControlBrushBlend.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlBrushBlend.Name = "labelControlBrushBlend";
            this.labelControlBrushBlend.Size = new System.Drawing.Size(65, 17);
            this.labelControlBrushBlend.TabIndex = 12;
            this.labelControlBrushBlend.Text = "Brush blend:";
            // 
            // spinEditBrushBlend
            // 
            this.spinEditBrushBlend.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditBrushBlend.Location = new System.Drawing.Point(586, 15);
            this.spinEditBrushBlend.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.spinEditBrushBlend.Name = "spinEditBrushBlend";
            this.spinEditBrushBlend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBrushBlend.Size = new System.Drawing.Size(60, 20);
            this.spinEditBrushBlend.TabIndex = 13;
            this.spinEditBrushBlend.ValueChanged += new System.EventHandler(this.spinEditBrushBlend_ValueChanged);
            // 
            // labelControlMouseXY
            // 
            this.labelControlMouseXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMouseXY.Location = new System.Drawing.Point(664, 43);
            this.labelControlMouseXY.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlMouseXY.Name = "labelControlMouseXY";
            this.labelControlMouseXY.Size = new System.Drawing.Size(166, 17);
            this.labelControlMouseXY.TabIndex = 22;
            this.labelControlMouseXY.Text = "X:  Y:";
            // 
            // checkButtonBrushColorBlack
            // 
            this.checkButtonBrushColorBlack.Location = new System.Drawing.Point(152, 13);
            this.checkButtonBrushColorBlack.Name = "checkButtonBrushColorBlack";
            this.checkButtonBrushColorBlack.Size = new System.Drawing.Size(25, 23);
            this.checkButtonBrushColorBlack.TabIndex = 3;
            this.checkButtonBrushColorBlack.Text = "Bk";
            this.checkButtonBrushColorBlack.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorBlack_CheckedChanged);
            // 
            // checkButtonBrushColorDarkGrey
            // 
            this.checkButtonBrushColorDarkGrey.Location = new System.Drawing.Point(180, 13);
            this.checkButtonBrushColorDarkGrey.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.checkButtonBrushColorDarkGrey.Name = "checkButtonBrushColorDarkGrey";
            this.checkButtonBrushColorDarkGrey.Size = new System.Drawing.Size(25, 23);
            this.checkButtonBrushColorDarkGrey.TabIndex = 4;
            this.checkButtonBrushColorDarkGrey.Text = "Dk";
            this.checkButtonBrushColorDarkGrey.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorDarkGrey_CheckedChanged);
            // 
            // checkButtonBrushColorGrey
            // 
            this.checkButtonBrushColorGrey.Location = new System.Drawing.Point(208, 13);
            this.checkButtonBrushColorGrey.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.checkButtonBrushColorGrey.Name = "checkButtonBrushColorGrey";
            this.checkButtonBrushColorGrey.Size = new System.Drawing.Size(25, 23);
            this.checkButtonBrushColorGrey.TabIndex = 5;
            this.checkButtonBrushColorGrey.Text = "Gy";
            this.checkButtonBrushColorGrey.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorGrey_CheckedChanged);
            // 
            // checkButtonBrushColorLightGrey
            // 
            this.checkButtonBrushColorLightGrey.Location = new System.Drawing.Point(236, 13);
            this.checkButtonBrushColorLightGrey.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.checkButtonBrushColorLightGrey.Name = "checkButtonBrushColorLightGrey";
            this.checkButtonBrushColorLightGrey.Size = new System.Drawing.Size(25, 23);
            this.checkButtonBrushColorLightGrey.TabIndex = 6;
            this.checkButtonBrushColorLightGrey.Text = "Lt";
            this.checkButtonBrushColorLightGrey.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorLightGrey_CheckedChanged);
            // 
            // checkButtonBrushColorWhite
            // 
            this.checkButtonBrushColorWhite.Location = new System.Drawing.Point(264, 13);
            this.checkButtonBrushColorWhite.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.checkButtonBrushColorWhite.Name = "checkButtonBrushColorWhite";
            this.checkButtonBrushColorWhite.Size = new System.Drawing.Size(25, 23);
            this.checkButtonBrushColorWhite.TabIndex = 7;
            this.checkButtonBrushColorWhite.Text = "Wh";
            this.checkButtonBrushColorWhite.CheckedChanged += new System.EventHandler(this.checkButtonBrushColorWhite_CheckedChanged);
            // 
            // checkButtonZoomToFit
            // 
            this.checkButtonZoomToFit.Location = new System.Drawing.Point(652, 13);
            this.checkButtonZoomToFit.Name = "checkButtonZoomToFit";
            this.checkButtonZoomToFit.Size = new System.Drawing.Size(40, 23);
            this.checkButtonZoomToFit.TabIndex = 14;
            this.checkButtonZoomToFit.Text = "Zoom";
            this.checkButtonZoomToFit.CheckedChanged += new System.EventHandler(this.checkButtonZoomToFit_CheckedChanged);
            // 
            // checkButtonZoom100
            // 
            this.checkButtonZoom100.Location = new System.Drawing.Point(698, 13);
            this.checkButtonZoom100.Name = "checkButtonZoom100";
            this.checkButtonZoom100.Size = new System.Drawing.Size(40, 23);
            this.checkButtonZoom100.TabIndex = 15;
            this.checkButtonZoom100.Text = "100";
            this.checkButtonZoom100.CheckedChanged += new System.EventHandler(this.checkButtonZoom100_CheckedChanged);
            // 
            // checkButtonPan
            // 
            this.checkButtonPan.Location = new System.Drawing.Point(744, 13);
            this.checkButtonPan.Name = "checkButtonPan";
            this.checkButtonPan.Size = new System.Drawing.Size(40, 23);
            this.checkButtonPan.TabIndex = 16;
            this.checkButtonPan.Text = "Pan";
            this.checkButtonPan.CheckedChanged += new System.EventHandler(this.checkButtonPan_CheckedChanged);
            // 
            // simpleButtonUndo
            // 
            this.simpleButtonUndo.Location = new System.Drawing.Point(790, 13);
            this.simpleButtonUndo.Name = "simpleButtonUndo";
            this.simpleButtonUndo.Size = new System.Drawing.Size(40, 23);
            this.simpleButtonUndo.TabIndex = 17;
            this.simpleButtonUndo.Text = "Undo";
            this.simpleButtonUndo.Click += new System.EventHandler(this.simpleButtonUndo_Click);
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(15, 43);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(65, 17);
            this.labelControlFilespec.TabIndex = 18;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // buttonEditFilespec
            // 
            this.buttonEditFilespec.Location = new System.Drawing.Point(152, 42);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(494, 20);
            this.buttonEditFilespec.TabIndex = 21;
            // 
            // painterMaskControlMain
            // 
            this.painterMaskControlMain.BrushBlend = 0;
            this.painterMaskControlMain.BrushColor = 0F;
            this.painterMaskControlMain.BrushSize = 0;
            this.painterMaskControlMain.Cursor = System.Windows.Forms.Cursors.Cross;
            this.painterMaskControlMain.Location = new System.Drawing.Point(15, 80);
            this.painterMaskControlMain.Margin = new System.Windows.Forms.Padding(15);
            this.painterMaskControlMain.Name = "painterMaskControlMain";
            this.painterMaskControlMain.PointerMode = PainterMaskControl.EPointerMode.PointerDefault;
            this.painterMaskControlMain.Size = new System.Drawing.Size(815, 545);
            this.painterMaskControlMain.TabIndex = 0;
            this.painterMaskControlMain.Text = "painterMaskControl1";
            this.painterMaskControlMain.ZoomMode = PainterMaskControl.EZoomMode.ZoomToFit;
            this.painterMaskControlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.painterMaskControlMain_MouseMove);
            // 
            // checkButtonBrushShapeRound
            // 
            this.checkButtonBrushShapeRound.Location = new System.Drawing.Point(472, 13);
            this.checkButtonBrushShapeRound.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.checkButtonBrushShapeRound.Name = "checkButtonBrushShapeRound";
            this.checkButtonBrushShapeRound.Size = new System.Drawing.Size(25, 23);
            this.checkButtonBrushShapeRound.TabIndex = 11;
            this.checkButtonBrushShapeRound.Text = "Rn";
            // 
            // checkButtonBrushShapeSquare
            // 
            this.checkButtonBrushShapeSquare.Location = new System.Drawing.Point(444, 13);
            this.checkButtonBrushShapeSquare.Name = "checkButtonBrushShapeSquare";
            this.checkButtonBrushShapeSquare.Size = new System.Drawing.Size(25, 23);
            this.checkButtonBrushShapeSquare.TabIndex = 10;
            this.checkButtonBrushShapeSquare.Text = "Sq";
            // 
            // simpleButtonFileSave
            // 
            this.simpleButtonFileSave.Location = new System.Drawing.Point(117, 40);
            this.simpleButtonFileSave.Name = "simpleButtonFileSave";
            this.simpleButtonFileSave.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonFileSave.TabIndex = 20;
            this.simpleButtonFileSave.Text = "Sv";
            // 
            // simpleButtonFileOpen
            // 
            this.simpleButtonFileOpen.Location = new System.Drawing.Point(86, 40);
            this.simpleButtonFileOpen.Name = "simpleButtonFileOpen";
            this.simpleButtonFileOpen.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonFileOpen.TabIndex = 19;
            this.simpleButtonFileOpen.Text = "Op";
            // 
            // xUCPainterMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonFileSave);
            this.Controls.Add(this.simpleButtonFileOpen);
            this.Controls.Add(this.checkButtonBrushShapeRound);
            this.Controls.Add(this.checkButtonBrushShapeSquare);
            this.Controls.Add(this.buttonEditFilespec);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.simpleButtonUndo);
            this.Controls.Add(this.checkButtonPan);
            this.Controls.Add(this.checkButtonZoom100);
            this.Controls.Add(this.checkButtonZoomToFit);
            this.Controls.Add(this.checkButtonBrushColorWhite);
            this.Controls.Add(this.checkButtonBrushColorLightGrey);
            this.Controls.Add(this.checkButtonBrushColorGrey);
            this.Controls.Add(this.checkButtonBrushColorDarkGrey);
            this.Controls.Add(this.checkButtonBrushColorBlack);
            this.Controls.Add(this.labelControlMouseXY);
            this.Controls.Add(this.spinEditBrushBlend);
            this.Controls.Add(this.labelControlBrushBlend);
            this.Controls.Add(this.spinEditBrushSize);
            this.Controls.Add(this.labelControlBrushSize);
            this.Controls.Add(this.spinEditBrushColor);
            this.Controls.Add(this.labelControlBrushColor);
            this.Controls.Add(this.painterMaskControlMain);
            this.Name = "xUCPainterMask";
            this.Size = new System.Drawing.Size(850, 640);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrushColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrushSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrushBlend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private PainterMaskControl painterMaskControlMain;
        private DevExpress.XtraEditors.LabelControl labelControlBrushColor;
        private DevExpress.XtraEditors.SpinEdit spinEditBrushColor;
        private DevExpress.XtraEditors.LabelControl labelControlBrushSize;
        private DevExpress.XtraEditors.SpinEdit spinEditBrushSize;
        private DevExpress.XtraEditors.LabelControl labelControlBrushBlend;
        private DevExpress.XtraEditors.SpinEdit spinEditBrushBlend;
        private DevExpress.XtraEditors.LabelControl labelControlMouseXY;
        private DevExpress.XtraEditors.CheckButton checkButtonBrushColorBlack;
        private DevExpress.XtraEditors.CheckButton checkButtonBrushColorDarkGrey;
        private DevExpress.XtraEditors.CheckButton checkButtonBrushColorGrey;
        private DevExpress.XtraEditors.CheckButton checkButtonBrushColorLightGrey;
        private DevExpress.XtraEditors.CheckButton checkButtonBrushColorWhite;
        private DevExpress.XtraEditors.CheckButton checkButtonZoomToFit;
        private DevExpress.XtraEditors.CheckButton checkButtonZoom100;
        private DevExpress.XtraEditors.CheckButton checkButtonPan;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUndo;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.CheckButton checkButtonBrushShapeRound;
        private DevExpress.XtraEditors.CheckButton checkButtonBrushShapeSquare;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFileSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFileOpen;
    }
}
