namespace QUAMERA.HMES.Editor.Toolbox
{
    partial class xUCSculpt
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlSculptSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSculptStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSculptShape = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSculptMode = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSculptFalloff = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSculptMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditSculptShape = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditSculptStrength = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditSculptSize = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditSculptFalloff = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSculptMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSculptShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSculptStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSculptSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSculptFalloff.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlSculptSize
            // 
            this.labelControlSculptSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSculptSize.Location = new System.Drawing.Point(9, 87);
            this.labelControlSculptSize.Name = "labelControlSculptSize";
            this.labelControlSculptSize.Size = new System.Drawing.Size(45, 15);
            this.labelControlSculptSize.TabIndex = 6;
            this.labelControlSculptSize.Text = "Size:";
            // 
            // labelControlSculptStrength
            // 
            this.labelControlSculptStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSculptStrength.Location = new System.Drawing.Point(9, 61);
            this.labelControlSculptStrength.Name = "labelControlSculptStrength";
            this.labelControlSculptStrength.Size = new System.Drawing.Size(45, 15);
            this.labelControlSculptStrength.TabIndex = 4;
            this.labelControlSculptStrength.Text = "Strength:";
            // 
            // labelControlSculptShape
            // 
            this.labelControlSculptShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSculptShape.Location = new System.Drawing.Point(9, 35);
            this.labelControlSculptShape.Name = "labelControlSculptShape";
            this.labelControlSculptShape.Size = new System.Drawing.Size(45, 15);
            this.labelControlSculptShape.TabIndex = 2;
            this.labelControlSculptShape.Text = "Shape:";
            // 
            // labelControlSculptMode
            // 
            this.labelControlSculptMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSculptMode.Location = new System.Drawing.Point(9, 9);
            this.labelControlSculptMode.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlSculptMode.Name = "labelControlSculptMode";
            this.labelControlSculptMode.Size = new System.Drawing.Size(45, 15);
            this.labelControlSculptMode.TabIndex = 0;
            this.labelControlSculptMode.Text = "Mode:";
            // 
            // labelControlSculptFalloff
            // 
            this.labelControlSculptFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSculptFalloff.Location = new System.Drawing.Point(9, 113);
            this.labelControlSculptFalloff.Name = "labelControlSculptFalloff";
            this.labelControlSculptFalloff.Size = new System.Drawing.Size(45, 15);
            this.labelControlSculptFalloff.TabIndex = 8;
            this.labelControlSculptFalloff.Text = "Falloff:";
            // 
            // comboBoxEditSculptMode
            // 
            this.comboBoxEditSculptMode.Location = new System.Drawing.Point(60, 7);
            this.comboBoxEditSculptMode.Name = "comboBoxEditSculptMode";
            this.comboBoxEditSculptMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSculptMode.Size = new System.Drawing.Size(77, 20);
            this.comboBoxEditSculptMode.TabIndex = 1;
            // 
            // comboBoxEditSculptShape
            // 
            this.comboBoxEditSculptShape.Location = new System.Drawing.Point(60, 33);
            this.comboBoxEditSculptShape.Name = "comboBoxEditSculptShape";
            this.comboBoxEditSculptShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSculptShape.Size = new System.Drawing.Size(77, 20);
            this.comboBoxEditSculptShape.TabIndex = 3;
            // 
            // spinEditSculptStrength
            // 
            this.spinEditSculptStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSculptStrength.Location = new System.Drawing.Point(60, 59);
            this.spinEditSculptStrength.Name = "spinEditSculptStrength";
            this.spinEditSculptStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSculptStrength.Size = new System.Drawing.Size(77, 20);
            this.spinEditSculptStrength.TabIndex = 5;
            // 
            // spinEditSculptSize
            // 
            this.spinEditSculptSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSculptSize.Location = new System.Drawing.Point(60, 85);
            this.spinEditSculptSize.Name = "spinEditSculptSize";
            this.spinEditSculptSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSculptSize.Size = new System.Drawing.Size(77, 20);
            this.spinEditSculptSize.TabIndex = 7;
            // 
            // spinEditSculptFalloff
            // 
            this.spinEditSculptFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSculptFalloff.Location = new System.Drawing.Point(60, 111);
            this.spinEditSculptFalloff.Name = "spinEditSculptFalloff";
            this.spinEditSculptFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSculptFalloff.Size = new System.Drawing.Size(77, 20);
            this.spinEditSculptFalloff.TabIndex = 9;
            // 
            // xUCSculpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditSculptFalloff);
            this.Controls.Add(this.spinEditSculptSize);
            this.Controls.Add(this.spinEditSculptStrength);
            this.Controls.Add(this.comboBoxEditSculptShape);
            this.Controls.Add(this.comboBoxEditSculptMode);
            this.Controls.Add(this.labelControlSculptFalloff);
            this.Controls.Add(this.labelControlSculptSize);
            this.Controls.Add(this.labelControlSculptStrength);
            this.Controls.Add(this.labelControlSculptShape);
            this.Controls.Add(this.labelControlSculptMode);
            this.Name = "xUCSculpt";
            this.Size = new System.Drawing.Size(140, 143);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSculptMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSculptShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSculptStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSculptSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSculptFalloff.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlSculptSize;
        private DevExpress.XtraEditors.LabelControl labelControlSculptStrength;
        private DevExpress.XtraEditors.LabelControl labelControlSculptShape;
        private DevExpress.XtraEditors.LabelControl labelControlSculptMode;
        private DevExpress.XtraEditors.LabelControl labelControlSculptFalloff;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSculptMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSculptShape;
        private DevExpress.XtraEditors.SpinEdit spinEditSculptStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditSculptSize;
        private DevExpress.XtraEditors.SpinEdit spinEditSculptFalloff;
    }
}
