namespace QUAMERA.HMES.Editor.Function
{
    internal partial class xUCCameraOrtho
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlRepeat = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRepeat = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonLeft = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRight = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDown = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDollyOut = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDollyIn = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonHome = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlTitleCamera = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCameraZ = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCameraZ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlXDollyDistance = new DevExpress.XtraEditors.LabelControl();
            this.labelControlYDollyDistance = new DevExpress.XtraEditors.LabelControl();
            this.labelControlZDollyDistance = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepeat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraX.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlRepeat
            // 
            this.labelControlRepeat.Appearance.Options.UseTextOptions = true;
            this.labelControlRepeat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlRepeat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRepeat.Location = new System.Drawing.Point(189, 10);
            this.labelControlRepeat.Name = "labelControlRepeat";
            this.labelControlRepeat.Size = new System.Drawing.Size(45, 17);
            this.labelControlRepeat.TabIndex = 7;
            this.labelControlRepeat.Text = "Repeat:";
            // 
            // spinEditRepeat
            // 
            this.spinEditRepeat.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditRepeat.Location = new System.Drawing.Point(240, 9);
            this.spinEditRepeat.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.spinEditRepeat.Name = "spinEditRepeat";
            this.spinEditRepeat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRepeat.Size = new System.Drawing.Size(60, 20);
            this.spinEditRepeat.TabIndex = 8;
            this.spinEditRepeat.ValueChanged += new System.EventHandler(this.spinEditRepeat_ValueChanged);
            // 
            // simpleButtonLeft
            // 
            this.simpleButtonLeft.Location = new System.Drawing.Point(9, 43);
            this.simpleButtonLeft.Name = "simpleButtonLeft";
            this.simpleButtonLeft.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonLeft.TabIndex = 2;
            this.simpleButtonLeft.Text = "l";
            this.simpleButtonLeft.Click += new System.EventHandler(this.simpleButtonLeft_Click);
            this.simpleButtonLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonLeft_MouseDown);
            this.simpleButtonLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonLeft_MouseUp);
            // 
            // simpleButtonRight
            // 
            this.simpleButtonRight.Location = new System.Drawing.Point(77, 43);
            this.simpleButtonRight.Name = "simpleButtonRight";
            this.simpleButtonRight.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonRight.TabIndex = 3;
            this.simpleButtonRight.Text = "r";
            this.simpleButtonRight.Click += new System.EventHandler(this.simpleButtonRight_Click);
            this.simpleButtonRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonRight_MouseDown);
            this.simpleButtonRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonRight_MouseUp);
            // 
            // simpleButtonDown
            // 
            this.simpleButtonDown.Location = new System.Drawing.Point(43, 77);
            this.simpleButtonDown.Name = "simpleButtonDown";
            this.simpleButtonDown.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonDown.TabIndex = 4;
            this.simpleButtonDown.Text = "d";
            this.simpleButtonDown.Click += new System.EventHandler(this.simpleButtonDown_Click);
            this.simpleButtonDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonDown_MouseDown);
            this.simpleButtonDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonDown_MouseUp);
            // 
            // simpleButtonDollyOut
            // 
            this.simpleButtonDollyOut.Location = new System.Drawing.Point(111, 60);
            this.simpleButtonDollyOut.Name = "simpleButtonDollyOut";
            this.simpleButtonDollyOut.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonDollyOut.TabIndex = 6;
            this.simpleButtonDollyOut.Text = "v";
            this.simpleButtonDollyOut.Click += new System.EventHandler(this.simpleButtonDollyOut_Click);
            this.simpleButtonDollyOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonDollyOut_MouseDown);
            this.simpleButtonDollyOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonDollyOut_MouseUp);
            // 
            // simpleButtonDollyIn
            // 
            this.simpleButtonDollyIn.Location = new System.Drawing.Point(111, 26);
            this.simpleButtonDollyIn.Name = "simpleButtonDollyIn";
            this.simpleButtonDollyIn.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonDollyIn.TabIndex = 5;
            this.simpleButtonDollyIn.Text = "^";
            this.simpleButtonDollyIn.Click += new System.EventHandler(this.simpleButtonDollyIn_Click);
            this.simpleButtonDollyIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonDollyIn_MouseDown);
            this.simpleButtonDollyIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonDollyIn_MouseUp);
            // 
            // simpleButtonHome
            // 
            this.simpleButtonHome.Location = new System.Drawing.Point(43, 43);
            this.simpleButtonHome.Name = "simpleButtonHome";
            this.simpleButtonHome.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonHome.TabIndex = 0;
            this.simpleButtonHome.Text = "H";
            this.simpleButtonHome.Click += new System.EventHandler(this.simpleButtonHome_Click);
            // 
            // simpleButtonUp
            // 
            this.simpleButtonUp.Location = new System.Drawing.Point(43, 9);
            this.simpleButtonUp.Name = "simpleButtonUp";
            this.simpleButtonUp.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonUp.TabIndex = 1;
            this.simpleButtonUp.Text = "u";
            this.simpleButtonUp.Click += new System.EventHandler(this.simpleButtonUp_Click);
            this.simpleButtonUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonUp_MouseDown);
            this.simpleButtonUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonUp_MouseUp);
            // 
            // labelControlTitleCamera
            // 
            this.labelControlTitleCamera.Appearance.Options.UseTextOptions = true;
            this.labelControlTitleCamera.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitleCamera.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitleCamera.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTitleCamera.Location = new System.Drawing.Point(9, 117);
            this.labelControlTitleCamera.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.labelControlTitleCamera.Name = "labelControlTitleCamera";
            this.labelControlTitleCamera.Size = new System.Drawing.Size(96, 15);
            this.labelControlTitleCamera.TabIndex = 9;
            this.labelControlTitleCamera.Text = "ORTHO CAMERA";
            // 
            // spinEditCameraZ
            // 
            this.spinEditCameraZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCameraZ.Location = new System.Drawing.Point(75, 196);
            this.spinEditCameraZ.Name = "spinEditCameraZ";
            this.spinEditCameraZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraZ.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraZ.TabIndex = 17;
            this.spinEditCameraZ.ValueChanged += new System.EventHandler(this.spinEditCameraZ_ValueChanged);
            // 
            // spinEditCameraY
            // 
            this.spinEditCameraY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCameraY.Location = new System.Drawing.Point(75, 170);
            this.spinEditCameraY.Name = "spinEditCameraY";
            this.spinEditCameraY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraY.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraY.TabIndex = 14;
            this.spinEditCameraY.ValueChanged += new System.EventHandler(this.spinEditCameraY_ValueChanged);
            // 
            // spinEditCameraX
            // 
            this.spinEditCameraX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCameraX.Location = new System.Drawing.Point(75, 144);
            this.spinEditCameraX.Name = "spinEditCameraX";
            this.spinEditCameraX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraX.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraX.TabIndex = 11;
            this.spinEditCameraX.ValueChanged += new System.EventHandler(this.spinEditCameraX_ValueChanged);
            // 
            // labelControlCameraZ
            // 
            this.labelControlCameraZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraZ.Location = new System.Drawing.Point(9, 198);
            this.labelControlCameraZ.Name = "labelControlCameraZ";
            this.labelControlCameraZ.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraZ.TabIndex = 16;
            this.labelControlCameraZ.Text = "Camera Z:";
            // 
            // labelControlCameraY
            // 
            this.labelControlCameraY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraY.Location = new System.Drawing.Point(9, 172);
            this.labelControlCameraY.Name = "labelControlCameraY";
            this.labelControlCameraY.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraY.TabIndex = 13;
            this.labelControlCameraY.Text = "Camera Y:";
            // 
            // labelControlCameraX
            // 
            this.labelControlCameraX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraX.Location = new System.Drawing.Point(9, 144);
            this.labelControlCameraX.Name = "labelControlCameraX";
            this.labelControlCameraX.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraX.TabIndex = 10;
            this.labelControlCameraX.Text = "Camera X:";
            // 
            // labelControlXDollyDistance
            // 
            this.labelControlXDollyDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlXDollyDistance.Location = new System.Drawing.Point(231, 146);
            this.labelControlXDollyDistance.Name = "labelControlXDollyDistance";
            this.labelControlXDollyDistance.Size = new System.Drawing.Size(80, 15);
            this.labelControlXDollyDistance.TabIndex = 12;
            this.labelControlXDollyDistance.Text = "dolly distance";
            // 
            // labelControlYDollyDistance
            // 
            this.labelControlYDollyDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlYDollyDistance.Location = new System.Drawing.Point(231, 172);
            this.labelControlYDollyDistance.Name = "labelControlYDollyDistance";
            this.labelControlYDollyDistance.Size = new System.Drawing.Size(80, 15);
            this.labelControlYDollyDistance.TabIndex = 15;
            this.labelControlYDollyDistance.Text = "dolly distance";
            // 
            // labelControlZDollyDistance
            // 
            this.labelControlZDollyDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlZDollyDistance.Location = new System.Drawing.Point(231, 198);
            this.labelControlZDollyDistance.Name = "labelControlZDollyDistance";
            this.labelControlZDollyDistance.Size = new System.Drawing.Size(80, 15);
            this.labelControlZDollyDistance.TabIndex = 18;
            this.labelControlZDollyDistance.Text = "dolly distance";
            // 
            // xUCCameraOrtho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlZDollyDistance);
            this.Controls.Add(this.labelControlYDollyDistance);
            this.Controls.Add(this.labelControlXDollyDistance);
            this.Controls.Add(this.spinEditCameraZ);
            this.Controls.Add(this.spinEditCameraY);
            this.Controls.Add(this.spinEditCameraX);
            this.Controls.Add(this.labelControlCameraZ);
            this.Controls.Add(this.labelControlCameraY);
            this.Controls.Add(this.labelControlCameraX);
            this.Controls.Add(this.labelControlTitleCamera);
            this.Controls.Add(this.simpleButtonUp);
            this.Controls.Add(this.simpleButtonLeft);
            this.Controls.Add(this.simpleButtonRight);
            this.Controls.Add(this.simpleButtonDown);
            this.Controls.Add(this.simpleButtonDollyOut);
            this.Controls.Add(this.simpleButtonDollyIn);
            this.Controls.Add(this.simpleButtonHome);
            this.Controls.Add(this.spinEditRepeat);
            this.Controls.Add(this.labelControlRepeat);
            this.Name = "xUCCameraOrtho";
            this.Size = new System.Drawing.Size(400, 238);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepeat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraX.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlRepeat;
        private DevExpress.XtraEditors.SpinEdit spinEditRepeat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDown;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDollyOut;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDollyIn;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHome;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUp;
        private DevExpress.XtraEditors.LabelControl labelControlTitleCamera;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraZ;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraY;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraX;
        private DevExpress.XtraEditors.LabelControl labelControlCameraZ;
        private DevExpress.XtraEditors.LabelControl labelControlCameraY;
        private DevExpress.XtraEditors.LabelControl labelControlCameraX;
        private DevExpress.XtraEditors.LabelControl labelControlXDollyDistance;
        private DevExpress.XtraEditors.LabelControl labelControlYDollyDistance;
        private DevExpress.XtraEditors.LabelControl labelControlZDollyDistance;
    }
}
