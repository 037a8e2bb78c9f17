namespace QUAMERA.HMES.Editor.Function {
    partial class xUCCameraFree {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                DisposeCore();
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelControlRepeat = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRepeat = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonHome = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRotateLeft = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRotateRight = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPedestalDown = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPedestalUp = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUp = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDown = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRight = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLeft = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlTitleCamera = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCameraPan = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraTilt = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCameraPan = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraTilt = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCameraZ = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCameraZ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraX = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCameraFOV = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCameraFOV = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepeat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraPan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraTilt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraFOV.Properties)).BeginInit();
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
            this.labelControlRepeat.TabIndex = 9;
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
            this.spinEditRepeat.TabIndex = 10;
            this.spinEditRepeat.ValueChanged += new System.EventHandler(this.spinEditRepeat_ValueChanged);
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
            // simpleButtonRotateLeft
            // 
            this.simpleButtonRotateLeft.Location = new System.Drawing.Point(9, 9);
            this.simpleButtonRotateLeft.Name = "simpleButtonRotateLeft";
            this.simpleButtonRotateLeft.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonRotateLeft.TabIndex = 5;
            this.simpleButtonRotateLeft.Text = "<";
            this.simpleButtonRotateLeft.Click += new System.EventHandler(this.simpleButtonRotateLeft_Click);
            this.simpleButtonRotateLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonRotateLeft_MouseDown);
            this.simpleButtonRotateLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonRotateLeft_MouseUp);
            // 
            // simpleButtonRotateRight
            // 
            this.simpleButtonRotateRight.Location = new System.Drawing.Point(77, 10);
            this.simpleButtonRotateRight.Name = "simpleButtonRotateRight";
            this.simpleButtonRotateRight.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonRotateRight.TabIndex = 6;
            this.simpleButtonRotateRight.Text = ">";
            this.simpleButtonRotateRight.Click += new System.EventHandler(this.simpleButtonRotateRight_Click);
            this.simpleButtonRotateRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonRotateRight_MouseDown);
            this.simpleButtonRotateRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonRotateRight_MouseUp);
            // 
            // simpleButtonPedestalDown
            // 
            this.simpleButtonPedestalDown.Location = new System.Drawing.Point(111, 60);
            this.simpleButtonPedestalDown.Name = "simpleButtonPedestalDown";
            this.simpleButtonPedestalDown.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonPedestalDown.TabIndex = 8;
            this.simpleButtonPedestalDown.Text = "v";
            this.simpleButtonPedestalDown.Click += new System.EventHandler(this.simpleButtonPedestalDown_Click);
            this.simpleButtonPedestalDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonPedestalDown_MouseDown);
            this.simpleButtonPedestalDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonPedestalDown_MouseUp);
            // 
            // simpleButtonPedestalUp
            // 
            this.simpleButtonPedestalUp.Location = new System.Drawing.Point(111, 26);
            this.simpleButtonPedestalUp.Name = "simpleButtonPedestalUp";
            this.simpleButtonPedestalUp.Size = new System.Drawing.Size(28, 28);
            this.simpleButtonPedestalUp.TabIndex = 7;
            this.simpleButtonPedestalUp.Text = "^";
            this.simpleButtonPedestalUp.Click += new System.EventHandler(this.simpleButtonPedestalUp_Click);
            this.simpleButtonPedestalUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.simpleButtonPedestalUp_MouseDown);
            this.simpleButtonPedestalUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.simpleButtonPedestalUp_MouseUp);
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
            this.labelControlTitleCamera.TabIndex = 11;
            this.labelControlTitleCamera.Text = "FREE CAMERA";
            // 
            // spinEditCameraPan
            // 
            this.spinEditCameraPan.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCameraPan.Location = new System.Drawing.Point(75, 248);
            this.spinEditCameraPan.Name = "spinEditCameraPan";
            this.spinEditCameraPan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraPan.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraPan.TabIndex = 21;
            this.spinEditCameraPan.ValueChanged += new System.EventHandler(this.spinEditCameraPan_ValueChanged);
            // 
            // spinEditCameraTilt
            // 
            this.spinEditCameraTilt.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCameraTilt.Location = new System.Drawing.Point(75, 222);
            this.spinEditCameraTilt.Name = "spinEditCameraTilt";
            this.spinEditCameraTilt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraTilt.Size = new System.Drawing.Size(150, 20);
            this.spinEditCameraTilt.TabIndex = 19;
            this.spinEditCameraTilt.ValueChanged += new System.EventHandler(this.spinEditCameraTilt_ValueChanged);
            // 
            // labelControlCameraPan
            // 
            this.labelControlCameraPan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraPan.Location = new System.Drawing.Point(9, 250);
            this.labelControlCameraPan.Name = "labelControlCameraPan";
            this.labelControlCameraPan.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraPan.TabIndex = 20;
            this.labelControlCameraPan.Text = "Pan:";
            // 
            // labelControlCameraTilt
            // 
            this.labelControlCameraTilt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraTilt.Location = new System.Drawing.Point(9, 224);
            this.labelControlCameraTilt.Name = "labelControlCameraTilt";
            this.labelControlCameraTilt.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraTilt.TabIndex = 18;
            this.labelControlCameraTilt.Text = "Tilt:";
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
            this.spinEditCameraY.TabIndex = 15;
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
            this.spinEditCameraX.TabIndex = 13;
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
            this.labelControlCameraY.TabIndex = 14;
            this.labelControlCameraY.Text = "Camera Y:";
            // 
            // labelControlCameraX
            // 
            this.labelControlCameraX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraX.Location = new System.Drawing.Point(9, 144);
            this.labelControlCameraX.Name = "labelControlCameraX";
            this.labelControlCameraX.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraX.TabIndex = 12;
            this.labelControlCameraX.Text = "Camera X:";
            // 
            // spinEditCameraFOV
            // 
            this.spinEditCameraFOV.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCameraFOV.Location = new System.Drawing.Point(75, 280);
            this.spinEditCameraFOV.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.spinEditCameraFOV.Name = "spinEditCameraFOV";
            this.spinEditCameraFOV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraFOV.Size = new System.Drawing.Size(60, 20);
            this.spinEditCameraFOV.TabIndex = 23;
            this.spinEditCameraFOV.ValueChanged += new System.EventHandler(this.spinEditCameraFOV_ValueChanged);
            // 
            // labelControlCameraFOV
            // 
            this.labelControlCameraFOV.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraFOV.Location = new System.Drawing.Point(9, 282);
            this.labelControlCameraFOV.Name = "labelControlCameraFOV";
            this.labelControlCameraFOV.Size = new System.Drawing.Size(60, 15);
            this.labelControlCameraFOV.TabIndex = 22;
            this.labelControlCameraFOV.Text = "FOV:";
            // 
            // xUCCameraFree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditCameraFOV);
            this.Controls.Add(this.labelControlCameraFOV);
            this.Controls.Add(this.spinEditCameraPan);
            this.Controls.Add(this.spinEditCameraTilt);
            this.Controls.Add(this.labelControlCameraPan);
            this.Controls.Add(this.labelControlCameraTilt);
            this.Controls.Add(this.spinEditCameraZ);
            this.Controls.Add(this.spinEditCameraY);
            this.Controls.Add(this.spinEditCameraX);
            this.Controls.Add(this.labelControlCameraZ);
            this.Controls.Add(this.labelControlCameraY);
            this.Controls.Add(this.labelControlCameraX);
            this.Controls.Add(this.labelControlTitleCamera);
            this.Controls.Add(this.simpleButtonLeft);
            this.Controls.Add(this.simpleButtonRight);
            this.Controls.Add(this.simpleButtonDown);
            this.Controls.Add(this.simpleButtonUp);
            this.Controls.Add(this.simpleButtonRotateRight);
            this.Controls.Add(this.simpleButtonPedestalDown);
            this.Controls.Add(this.simpleButtonPedestalUp);
            this.Controls.Add(this.simpleButtonRotateLeft);
            this.Controls.Add(this.simpleButtonHome);
            this.Controls.Add(this.spinEditRepeat);
            this.Controls.Add(this.labelControlRepeat);
            this.Name = "xUCCameraFree";
            this.Size = new System.Drawing.Size(400, 318);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRepeat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraPan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraTilt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraFOV.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlRepeat;
        private DevExpress.XtraEditors.SpinEdit spinEditRepeat;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHome;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRotateLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRotateRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPedestalDown;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPedestalUp;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUp;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDown;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLeft;
        private DevExpress.XtraEditors.LabelControl labelControlTitleCamera;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraPan;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraTilt;
        private DevExpress.XtraEditors.LabelControl labelControlCameraPan;
        private DevExpress.XtraEditors.LabelControl labelControlCameraTilt;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraZ;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraY;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraX;
        private DevExpress.XtraEditors.LabelControl labelControlCameraZ;
        private DevExpress.XtraEditors.LabelControl labelControlCameraY;
        private DevExpress.XtraEditors.LabelControl labelControlCameraX;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraFOV;
        private DevExpress.XtraEditors.LabelControl labelControlCameraFOV;
    }
}
