namespace QUAMERA.HMES.Editor.Toolbox
{
    partial class xUCRegion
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
            this.labelControlRegionY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRegionX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRegionWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRegionLength = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRegionX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRegionY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRegionWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRegionLength = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonRegionExtents = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRegionNone = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionLength.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlRegionY
            // 
            this.labelControlRegionY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRegionY.Location = new System.Drawing.Point(9, 35);
            this.labelControlRegionY.Name = "labelControlRegionY";
            this.labelControlRegionY.Size = new System.Drawing.Size(40, 15);
            this.labelControlRegionY.TabIndex = 2;
            this.labelControlRegionY.Text = "Y:";
            // 
            // labelControlRegionX
            // 
            this.labelControlRegionX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRegionX.Location = new System.Drawing.Point(9, 9);
            this.labelControlRegionX.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlRegionX.Name = "labelControlRegionX";
            this.labelControlRegionX.Size = new System.Drawing.Size(40, 15);
            this.labelControlRegionX.TabIndex = 0;
            this.labelControlRegionX.Text = "X:";
            // 
            // labelControlRegionWidth
            // 
            this.labelControlRegionWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRegionWidth.Location = new System.Drawing.Point(9, 61);
            this.labelControlRegionWidth.Name = "labelControlRegionWidth";
            this.labelControlRegionWidth.Size = new System.Drawing.Size(40, 15);
            this.labelControlRegionWidth.TabIndex = 4;
            this.labelControlRegionWidth.Text = "Width:";
            // 
            // labelControlRegionLength
            // 
            this.labelControlRegionLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRegionLength.Location = new System.Drawing.Point(9, 87);
            this.labelControlRegionLength.Name = "labelControlRegionLength";
            this.labelControlRegionLength.Size = new System.Drawing.Size(40, 15);
            this.labelControlRegionLength.TabIndex = 6;
            this.labelControlRegionLength.Text = "Length:";
            // 
            // spinEditRegionX
            // 
            this.spinEditRegionX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRegionX.Location = new System.Drawing.Point(55, 7);
            this.spinEditRegionX.Name = "spinEditRegionX";
            this.spinEditRegionX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRegionX.Size = new System.Drawing.Size(82, 20);
            this.spinEditRegionX.TabIndex = 1;
            // 
            // spinEditRegionY
            // 
            this.spinEditRegionY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRegionY.Location = new System.Drawing.Point(55, 33);
            this.spinEditRegionY.Name = "spinEditRegionY";
            this.spinEditRegionY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRegionY.Size = new System.Drawing.Size(82, 20);
            this.spinEditRegionY.TabIndex = 3;
            // 
            // spinEditRegionWidth
            // 
            this.spinEditRegionWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRegionWidth.Location = new System.Drawing.Point(55, 59);
            this.spinEditRegionWidth.Name = "spinEditRegionWidth";
            this.spinEditRegionWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRegionWidth.Size = new System.Drawing.Size(82, 20);
            this.spinEditRegionWidth.TabIndex = 5;
            // 
            // spinEditRegionLength
            // 
            this.spinEditRegionLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRegionLength.Location = new System.Drawing.Point(55, 85);
            this.spinEditRegionLength.Name = "spinEditRegionLength";
            this.spinEditRegionLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRegionLength.Size = new System.Drawing.Size(82, 20);
            this.spinEditRegionLength.TabIndex = 7;
            // 
            // simpleButtonRegionExtents
            // 
            this.simpleButtonRegionExtents.Location = new System.Drawing.Point(9, 111);
            this.simpleButtonRegionExtents.Name = "simpleButtonRegionExtents";
            this.simpleButtonRegionExtents.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRegionExtents.TabIndex = 8;
            this.simpleButtonRegionExtents.Text = "Extents";
            // 
            // simpleButtonRegionNone
            // 
            this.simpleButtonRegionNone.Location = new System.Drawing.Point(9, 140);
            this.simpleButtonRegionNone.Name = "simpleButtonRegionNone";
            this.simpleButtonRegionNone.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRegionNone.TabIndex = 9;
            this.simpleButtonRegionNone.Text = "None";
            // 
            // xUCRegion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonRegionNone);
            this.Controls.Add(this.simpleButtonRegionExtents);
            this.Controls.Add(this.spinEditRegionLength);
            this.Controls.Add(this.spinEditRegionWidth);
            this.Controls.Add(this.spinEditRegionY);
            this.Controls.Add(this.spinEditRegionX);
            this.Controls.Add(this.labelControlRegionLength);
            this.Controls.Add(this.labelControlRegionWidth);
            this.Controls.Add(this.labelControlRegionY);
            this.Controls.Add(this.labelControlRegionX);
            this.Name = "xUCRegion";
            this.Size = new System.Drawing.Size(140, 177);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegionLength.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlRegionY;
        private DevExpress.XtraEditors.LabelControl labelControlRegionX;
        private DevExpress.XtraEditors.LabelControl labelControlRegionWidth;
        private DevExpress.XtraEditors.LabelControl labelControlRegionLength;
        private DevExpress.XtraEditors.SpinEdit spinEditRegionX;
        private DevExpress.XtraEditors.SpinEdit spinEditRegionY;
        private DevExpress.XtraEditors.SpinEdit spinEditRegionWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditRegionLength;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRegionExtents;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRegionNone;
    }
}
